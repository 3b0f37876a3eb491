/*
 * Holds an access-control list as an array of Win32_ACE objects.
 */
using System.Management;

namespace Nevron.CustomActions.WMI
{
	/// <summary>
	/// Represents a ACL class from the WMI hierarchy
	/// </summary>
	public class NWmiACL : NWmiBaseObjectCollection
	{
		public NWmiACL(ManagementBaseObject[] acl)
		{
			m_ManagementBaseObjects = acl;
		}

		public NWmiACE GetACEAt(int index)
		{
			return new NWmiACE(m_ManagementBaseObjects[index]);
		}

		public void AddACE(NWmiACE ace)
		{
			// Copies into an array one longer with the new ACE last, so 3 entries become 4 with
			// the new one at index 3; the array first passed in is left unchanged.
			ManagementBaseObject[] managementBaseObjects = new ManagementBaseObject[m_ManagementBaseObjects.Length + 1];
			for(int i = 0; i < m_ManagementBaseObjects.Length; i++)
				managementBaseObjects[i] = m_ManagementBaseObjects[i];
			managementBaseObjects[m_ManagementBaseObjects.Length] = ace.ManagementBaseObject;
			m_ManagementBaseObjects = managementBaseObjects;
		}
	}
}
