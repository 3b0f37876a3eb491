/*
 * Adds one access-control entry for a named account to a folder under the target directory using
 * WMI. Install resolves the folder's security setting, the account and its SID, reads the current
 * security descriptor, appends a new ACE built from the public AccessMask, AceType and AceFlags
 * fields, and writes the descriptor back; each lookup that fails logs an error and stops.
 * Uninstall leaves the entry in place.
 */
using System;
using System.IO;
using Nevron.CustomActions.WMI;

namespace Nevron.CustomActions
{
	/// <summary>
	/// Assigns ACL to a directory.
	/// </summary>
	internal class NAssignPermissionToDirectoryAction : NCustomAction
	{
		// Fields
		private string		m_RelativePath;
		private string		m_UserName;
		
		/// <summary>
		/// Set by the caller before Install; if left unset they stay 0.
		/// </summary>
		public uint	AccessMask;
		public uint AceType;
		public uint AceFlags;
		
		// Construction
		public NAssignPermissionToDirectoryAction(string relativePath, string userName)
		{
			m_RelativePath = relativePath;
			m_UserName = userName;
		}

		// Override
		public override void Install(NInstallationContext context)
		{
			string path = Path.Combine(context.TargetDir,m_RelativePath);
			try
			{
				NLog.Instance.AddMessage("Assigning permissions to directory Path = [" + path + "]");
				
				NWmiLogicalFileSecuritySetting wmiFileSecurity = new NWmiLogicalFileSecuritySetting();
				if(!wmiFileSecurity.CreateFromPath(path))
				{
					NLog.Instance.AddError("Failed to create NWmiLogicalFileSecuritySetting");
					return;
				}
				
				NWmiUserAccount wmiUserAccount = new NWmiUserAccount();
				if(!wmiUserAccount.CreateFromUserName(m_UserName))
				{
					NLog.Instance.AddError("Failed to create NWmiUserAccount for AccountName = [" + m_UserName  + "]");
					return;
				}

				// This SID is only checked for existence; the trustee below runs its own SID
				// lookup through the account.
				NWmiSID wmiSid = new NWmiSID();
				if(!wmiSid.CreateFromUserAccount(wmiUserAccount))
				{
					NLog.Instance.AddError("Failed to create NWmiSID");
					return;
				}

				NWmiSecurityDescriptor wmiSecurityDescriptor = wmiFileSecurity.SecurityDescriptor;
				
				if(wmiSecurityDescriptor == null)
				{
					NLog.Instance.AddError("Failed to create NWmiSecurityDescriptor");
					return;
				}

				NWmiACL wmiACL = wmiSecurityDescriptor.DACL;
				if(wmiACL == null)
				{
					NLog.Instance.AddError("Failed to create NWmiACL");
					return;
				}
				NWmiACE wmiACE = NWmiACE.CreateInstance();
				if(wmiACE == null)
				{
					NLog.Instance.AddError("Failed to create NWmiACE");
					return;
				}

				NWmiTrustee trustee = wmiUserAccount.Trustee;
				wmiACE.AccessMask = AccessMask;
				wmiACE.AceType = AceType;
				wmiACE.AceFlags = AceFlags;
				wmiACE.Trustee = trustee;

				// The ACE is added to a copy of the DACL array, so it takes effect only once the
				// list is assigned back to the descriptor and the descriptor to the file setting,
				// whose setter calls SetSecurityDescriptor.
				wmiACL.AddACE(wmiACE);
				wmiSecurityDescriptor.DACL = wmiACL;
				// A non-zero status from SetSecurityDescriptor throws into the catch below, so the
				// end message is logged only on success.
				wmiFileSecurity.SecurityDescriptor = wmiSecurityDescriptor;			

				NLog.Instance.AddMessage("End assigning permissions to directory");
			}
			catch(Exception exc)
			{
				NLog.Instance.AddError(exc.Message);
			}	
		}

		// Override
		public override void UnInstall(NInstallationContext context)
		{

		}
	}
}
