using System.Management;

namespace Nevron.CustomActions.WMI
{
	/// <summary>
	/// Represents a SecurityDescriptor class from the WMI hierarchy
	/// </summary>
	public class NWmiSecurityDescriptor : NWmiBaseObject
	{
		public NWmiSecurityDescriptor(ManagementBaseObject managementBaseObject) : base(managementBaseObject)
		{
		}

		/// <summary>
		/// Property for NWmiACL DACL
		/// </summary>
		public NWmiACL DACL
		{
			get
			{
				if(m_ManagementBaseObject == null)
					return null;
				// A descriptor with no DACL gives null here, and the install action treats that as
				// failure.
				ManagementBaseObject[] acl = (ManagementBaseObject[])m_ManagementBaseObject.Properties["DACL"].Value;
				if(acl == null)
					return null;
				return new NWmiACL(acl);
			}
			set
			{
				if(m_ManagementBaseObject == null)
					return;
				// Writes back the array, which may have been replaced by AddACE.
				m_ManagementBaseObject.Properties["DACL"].Value = value.ManagementBaseObjects;
			}
		}

		/// <summary>
		/// Property for NWmiACL SACL
		/// </summary>
		public NWmiACL SACL
		{
			get
			{
				if(m_ManagementBaseObject == null)
					return null;
				ManagementBaseObject[] acl = (ManagementBaseObject[])m_ManagementBaseObject.Properties["SACL"].Value;
				if(acl == null)
					return null;
				return new NWmiACL(acl);
			}
		}
	}
}
