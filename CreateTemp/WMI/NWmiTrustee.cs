using System.Management;

namespace Nevron.CustomActions.WMI
{
	/// <summary>
	/// Represents a Trustee class from the WMI hierarchy
	/// </summary>
	public class NWmiTrustee : NWmiBaseObject
	{
		public NWmiTrustee(ManagementBaseObject managementBaseObject) : base(managementBaseObject)
		{
		}

		/// <summary>
		/// Identifies the domain in which this SID was registered.
		/// </summary>
		public string Domain
		{
			get
			{
				// Throws if the property is null.
				return m_ManagementBaseObject.Properties["Domain"].Value.ToString();
			}
			set
			{
				m_ManagementBaseObject.Properties["Domain"].Value = value;
			}
		}

		/// <summary>
		/// Alias associated with SID. This alias is unique within the registered domain.
		/// </summary>
		public string Name
		{
			get
			{
				return m_ManagementBaseObject.Properties["Name"].Value.ToString();
			}
			set
			{
				m_ManagementBaseObject.Properties["Name"].Value = value;
			}
		}

		/// <summary>
		/// Property for SIDString
		/// </summary>
		public object SIDString
		{
			get
			{
				return m_ManagementBaseObject.Properties["SIDString"].Value;
			}
			set
			{
				m_ManagementBaseObject.Properties["SIDString"].Value = value;
			}
		}

		/// <summary>
		/// Property for SID
		/// </summary>
		public object SID
		{
			get
			{
				return m_ManagementBaseObject.Properties["SID"].Value;
			}
			set
			{
				m_ManagementBaseObject.Properties["SID"].Value = value;
			}
		}
	}
}
