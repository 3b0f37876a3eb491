using System.Management;

namespace Nevron.CustomActions.WMI
{
	/// <summary>
	/// This class is the base class for all WMI object returned as part of another WMI object.
	/// </summary>
	public abstract class NWmiBaseObject
	{
		/// <summary>
		/// May be null; NWmiSecurityDescriptor checks for null before use.
		/// </summary>
		protected ManagementBaseObject		m_ManagementBaseObject;

		public NWmiBaseObject(ManagementBaseObject managementBaseObject)
		{
			m_ManagementBaseObject = managementBaseObject;
		}

		public ManagementBaseObject ManagementBaseObject
		{
			get
			{
				return m_ManagementBaseObject;
			}
		}	
	}
}
