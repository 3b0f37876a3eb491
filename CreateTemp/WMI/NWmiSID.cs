using System.Management;

namespace Nevron.CustomActions.WMI
{
	/// <summary>
	/// Wraper for WMI object of class Win32_SID
	/// </summary>
	public class NWmiSID : NWmiObject
	{
		public NWmiSID()
		{
		}

		public object AccountName
		{
			get
			{
				// Accessors throw if CreateFromUserAccount did not find a SID.
				return m_ManagementObject.Properties["AccountName"].Value;
			}
		}

		public object SID
		{
			get
			{
				return m_ManagementObject.Properties["SID"].Value;
			}
		}

		public object BinaryRepresentation
		{
			get
			{
				return m_ManagementObject.Properties["BinaryRepresentation"].Value;
			}
		}

		/// <summary>
		/// Constructs an instance of NWmiSID from the given user account instance.
		/// </summary>
		/// <param name="wmiUserAccount"></param>
		/// <returns></returns>
		public bool CreateFromUserAccount(NWmiUserAccount wmiUserAccount)
		{
			using(ManagementObjectCollection managementObjectCollection = wmiUserAccount.ManagementObject.GetRelated(WMIClassName))
			{
				// Keeps the last related object; if there is none, a previous value is kept.
				foreach(ManagementObject managementObject in managementObjectCollection)
				{
					m_ManagementObject = managementObject;
				}
			}
			return m_ManagementObject != null;
		}

		public override string WMIClassName
		{
			get
			{
				return "Win32_SID";
			}
		}
	}
}
