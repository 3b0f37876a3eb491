/*
 * Wraps a WMI Win32_ACE object so its mask, flags, type and trustee can be read and set as typed
 * properties; CreateInstance makes a fresh, unsaved Win32_ACE to fill in.
 */
using System.Management;

namespace Nevron.CustomActions.WMI
{
	/// <summary>
	/// Represents a ACE class from the WMI hierarchy
	/// </summary>
	public class NWmiACE : NWmiBaseObject
	{
		public NWmiACE(ManagementBaseObject managementBaseObject) : base(managementBaseObject)
		{
		}

		public uint AccessMask
		{
			get
			{
				// The cast unboxes, so the stored value must be a boxed uint; the setters here
				// always store one.
				return (uint)this.m_ManagementBaseObject.Properties["AccessMask"].Value;
			}
			set
			{
				this.m_ManagementBaseObject.Properties["AccessMask"].Value = value;
			}
		}

		public uint AceFlags
		{
			get
			{
				return (uint)this.m_ManagementBaseObject.Properties["AceFlags"].Value;
			}
			set
			{
				this.m_ManagementBaseObject.Properties["AceFlags"].Value = value;
			}
		}

		public uint AceType
		{
			get
			{
				return (uint)this.m_ManagementBaseObject.Properties["AceType"].Value;
			}
			set
			{
				this.m_ManagementBaseObject.Properties["AceType"].Value = value;
			}
		}

		public NWmiTrustee Trustee
		{
			get
			{
				// Returns a new wrapper on each call around the embedded trustee object; changes
				// made through it write to that object.
				ManagementBaseObject managementBaseObject = (ManagementBaseObject)m_ManagementBaseObject.Properties["Trustee"].Value;
				return new NWmiTrustee(managementBaseObject);
			}
			set
			{
				m_ManagementBaseObject.Properties["Trustee"].Value = value.ManagementBaseObject;
			}
		}		

		/// <summary>
		/// Constructs an ace object from ACE class of the WMI hierarchy
		/// </summary>
		/// <returns></returns>
		public static NWmiACE CreateInstance()
		{
			// Only builds an in-memory instance of the class; nothing reaches the system until it
			// is added to a descriptor that is then applied.
			ManagementClass managementClass = new ManagementClass("Win32_ACE");		
			ManagementBaseObject managementBaseObject = managementClass.CreateInstance();
			if(managementBaseObject == null)
				return null;
			return new NWmiACE(managementBaseObject);
		}
	}
}
