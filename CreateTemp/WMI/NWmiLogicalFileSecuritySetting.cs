using System;
using System.Management;

namespace Nevron.CustomActions.WMI
{
	/// <summary>
	/// Represents a Win32_LogicalFileSecuritySetting class from the WMI hierarchy
	/// </summary>
	public class NWmiLogicalFileSecuritySetting : NWmiObject
	{	
		public NWmiLogicalFileSecuritySetting()
		{
		}		

		public NWmiSecurityDescriptor SecurityDescriptor
		{
			get
			{
				InvokeMethodOptions options = new InvokeMethodOptions();
				// Reads the current descriptor; CreateFromPath must have succeeded first.
				ManagementBaseObject outParameters = m_ManagementObject.InvokeMethod("GetSecurityDescriptor",null,options);
				
				if(outParameters == null)
					return null;

				ManagementBaseObject descriptor = (ManagementBaseObject)outParameters["Descriptor"];
				if(descriptor == null)
					return null;
				
				return new NWmiSecurityDescriptor(descriptor);
			}
			set
			{
				InvokeMethodOptions options = new InvokeMethodOptions();
				// The parameter object must come from GetMethodParameters so that it carries the
				// method's input signature.
				ManagementBaseObject inParameters = m_ManagementObject.GetMethodParameters("SetSecurityDescriptor");
				inParameters["Descriptor"] = value.ManagementBaseObject;
				// The return value is a status code; anything but 0 means the descriptor was not set.
				ManagementBaseObject result = m_ManagementObject.InvokeMethod("SetSecurityDescriptor",inParameters,options);
				uint status = Convert.ToUInt32(result["ReturnValue"]);
				if(status != 0)
					throw new Exception("SetSecurityDescriptor failed with status [" + status + "]");
			}
		}

		/// <summary>
		/// Constructs a logical file settings object from Win32_LogicalFileSecuritySetting
		/// class of the WMI hierarchy
		/// </summary>
		/// <param name="logicalFilePath"></param>		
		public bool CreateFromPath(string logicalFilePath)
		{
			// Backslashes are doubled for the WQL string literal, so "C:\a" becomes "C:\\a".
			// Quotes are not escaped.
			logicalFilePath = logicalFilePath.Replace("\\","\\\\");
			string whereClause = "Path = \"" + logicalFilePath + "\"";
			m_ManagementObject = this.CreateManagementObject(whereClause);
			return m_ManagementObject != null;
		}

		public override string WMIClassName
		{
			get
			{
				return "Win32_LogicalFileSecuritySetting";
			}
		}
	}
}
