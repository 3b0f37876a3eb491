// Stand-in for the licence manager the diagram engine uses (namespace Nevron), not the real one.
// Only the members the diagram layouts call. It refuses every request to build a licensed type
// with a LicenseException; the one way through is GrantForTest, which only tests call.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Nevron
{
	#region NLicenseManager
	/// <summary>
	/// Gives the licence checks of each product.
	/// </summary>
	public sealed class NLicenseManager
	{
		public static NLicenseManager Instance
		{
			get { return s_Instance; }
		}
		/// <summary>
		/// The licence checks of the diagram.
		/// </summary>
		public NProductLicense Diagram
		{
			get { return m_Diagram; }
		}

		private static readonly NLicenseManager s_Instance = new NLicenseManager();
		private NProductLicense m_Diagram = new NProductLicense();
	}
	#endregion

	#region NProductLicense
	/// <summary>
	/// The licence checks of one product. No licence is installed, so every request is refused.
	/// </summary>
	public sealed class NProductLicense
	{
		/// <summary>
		/// Throws a LicenseException unless a test granted the type.
		/// </summary>
		public void RequestTypeInstantiationPermission(Type type, PlatformType platform, EditionType edition)
		{
			lock (m_Grants)
			{
				if (m_Grants.Contains(type))
					return;
			}
			throw new LicenseException(type, null, "No licence for " + type.Name + " (" + platform + ", " + edition + ").");
		}
		/// <summary>
		/// For tests only: lets requests for the type through until the result is disposed.
		/// </summary>
		public IDisposable GrantForTest(Type type)
		{
			lock (m_Grants)
				m_Grants.Add(type);
			return new NGrant(this, type);
		}

		private class NGrant : IDisposable
		{
			public NGrant(NProductLicense license, Type type)
			{
				m_License = license;
				m_Type = type;
			}
			public void Dispose()
			{
				lock (m_License.m_Grants)
					m_License.m_Grants.Remove(m_Type);
			}

			private NProductLicense m_License;
			private Type m_Type;
		}

		private List<Type> m_Grants = new List<Type>();
	}
	#endregion

	#region PlatformType
	public enum PlatformType
	{
		WinForm
	}
	#endregion

	#region EditionType
	public enum EditionType
	{
		Enterprise
	}
	#endregion
}
