/*
 * Finds a Win32_Account by name and derives from it a SID and a Win32_Trustee that can be placed
 * in an ACE.
 */
using System;
using System.Management;
namespace Nevron.CustomActions.WMI
{
	/// <summary>
	/// Wraper for WMI object of class Win32_Account
	/// </summary>
	public class NWmiUserAccount : NWmiObject
	{
		public NWmiUserAccount()
		{
		}

		public bool CreateFromUserName(string userName)
		{
			string escapedName = userName == null ? null : userName.Replace("\\","\\\\").Replace("\"","\\\"");
			string whereClause = "Name=\"" + escapedName + "\"";
			// Keeps the first matching account, or null if none matched or the query failed.
			m_ManagementObject = this.CreateManagementObject(whereClause);
			return(m_ManagementObject != null);
		}

		public NWmiSID SID
		{
			get
			{
				if(m_ManagementObject == null)
					return null;

				// A new SID lookup runs on each read of this property.
				NWmiSID sid = new NWmiSID();
				if(!sid.CreateFromUserAccount(this))
					return null;
				
				return sid;
			}
		}
		
		public string Name
		{
			get
			{
				if(m_ManagementObject == null)
					return null;
				
				return m_ManagementObject.Properties["Name"].Value.ToString();
			}
		}

		public NWmiTrustee Trustee
		{
			get
			{
				// The trustee is created fresh on each read and filled from the account's name and
				// its SID in both binary and string forms.
				ManagementObject managementObject = new ManagementClass("Win32_Trustee").CreateInstance();
				NWmiTrustee trustee = new NWmiTrustee(managementObject);

				NWmiSID sid = this.SID;

				trustee.Name = this.Name;
				trustee.SID = sid.BinaryRepresentation;
				trustee.SIDString = sid.SID;
				
				return trustee;
			}
		}

		public override string WMIClassName
		{
			get
			{
				return "Win32_Account";
			}
		}
	}
}
