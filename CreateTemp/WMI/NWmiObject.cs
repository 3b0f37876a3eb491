using System;
using System.Management;

namespace Nevron.CustomActions.WMI
{
	/// <summary>
	/// This class represents a generic WMI object
	/// </summary>
	public abstract class NWmiObject
	{
		/// <summary>
		/// Every query runs against this namespace.
		/// </summary>
		private static string		configNamespace = @"root\CIMV2";

		// Fields
		protected ManagementObject	m_ManagementObject;

		// Properties
		public abstract string WMIClassName
		{
			get;
		}
		
		// Operations
		public ManagementObject ManagementObject
		{
			get
			{
				return m_ManagementObject;
			}
		}

		// Construction
		public NWmiObject()
		{
		}


		/// <summary>
		/// Creates an instance of the appropriate management object.
		/// </summary>
		protected ManagementObject CreateManagementObject(string whereClause)
		{	
			try
			{
				using(ManagementObjectCollection managementObjectCollection = 
											CreateManagementCollection(WMIClassName,whereClause))
				{
					// Returns the first match only; with several matches, the order of the results
					// decides which one is used.
					foreach(ManagementObject managementObject in managementObjectCollection)
					{
						return managementObject;
					}
				}
			}
			catch(Exception exc)
			{
				// Query errors come back as null, so callers see only failure.
				NLog.Instance.AddError("CreateManagementObject failed [" + exc.Message + "]");
			}
			return null;
		}
	
		/// <summary>
		/// Creates a management collection with give class name and where clause
		/// </summary>
		/// <param name="className"></param>		
		private ManagementObjectCollection CreateManagementCollection(string className,string whereClause)
		{
			string query = "select * from " + className;
			// An empty clause selects every instance of the class; null would add " where " with
			// nothing after it.
			if(""!=whereClause)
				query += " where " + whereClause;			
			using(ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(configNamespace,query))
			{
				return managementObjectSearcher.Get();
			}
		}
	}
}
