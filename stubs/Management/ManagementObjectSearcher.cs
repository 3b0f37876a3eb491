// Stand-in for System.Management (WMI), not the real one.
// Only the members this project calls: WQL queries of the form
// select * from <class> [where <property> = "<value>"] on root\CIMV2, and the release of the
// searcher and its results.
// It really answers them from the store folder of WmiStore and the file system.
using System;
using System.Collections;
using System.Text.RegularExpressions;

namespace System.Management
{
	/// <summary>
	/// Runs a WQL query in a namespace.
	/// </summary>
	public class ManagementObjectSearcher : IDisposable
	{
		#region Fields

		private static Regex s_Query = new Regex("^select \\* from (\\w+)(?: where (\\w+) *= *\"((?:[^\"\\\\]|\\\\.)*)\")?$", RegexOptions.IgnoreCase);
		private string m_Scope;
		private string m_Query;

		#endregion

		#region Construction

		public ManagementObjectSearcher(string scope, string queryString)
		{
			m_Scope = scope;
			m_Query = queryString;
		}

		#endregion

		#region Operations

		/// <summary>
		/// The instances that match the query. A file security setting is asked for by path only.
		/// </summary>
		public ManagementObjectCollection Get()
		{
			Match match = s_Query.Match(m_Query);
			if (String.Compare(m_Scope, @"root\CIMV2", true) != 0)
				throw new ManagementException("Invalid namespace");
			if (!match.Success)
				throw new ManagementException("Invalid query");

			string className = match.Groups[1].Value;
			string property = match.Groups[2].Value;
			string value = Regex.Replace(match.Groups[3].Value, @"\\(.)", "$1");

			if (String.Compare(className, "Win32_LogicalFileSecuritySetting", true) == 0)
			{
				if (String.Compare(property, "Path", true) != 0)
					throw new ManagementException("Invalid query");
				return new ManagementObjectCollection(WmiStore.SelectFileSecurity(value));
			}
			if (String.Compare(className, "Win32_Account", true) != 0)
				throw new ManagementException("Invalid class");

			ArrayList accounts = new ArrayList();
			foreach (ManagementObject account in WmiStore.SelectAccounts())
			{
				if (property.Length == 0 || String.Compare(Convert.ToString(account[property]), value, true) == 0)
					accounts.Add(account);
			}
			return new ManagementObjectCollection(accounts);
		}

		/// <summary>
		/// Holds nothing once the query has run.
		/// </summary>
		public void Dispose()
		{
		}

		#endregion
	}

	/// <summary>
	/// The result of a query.
	/// </summary>
	public class ManagementObjectCollection : IEnumerable, IDisposable
	{
		#region Fields

		private ArrayList m_Objects;

		#endregion

		#region Construction

		internal ManagementObjectCollection(ArrayList objects)
		{
			m_Objects = objects;
		}

		#endregion

		#region IEnumerable

		public IEnumerator GetEnumerator()
		{
			return m_Objects.GetEnumerator();
		}

		#endregion

		#region IDisposable

		/// <summary>
		/// Lets go of the results.
		/// </summary>
		public void Dispose()
		{
			m_Objects = new ArrayList();
		}

		#endregion
	}
}
