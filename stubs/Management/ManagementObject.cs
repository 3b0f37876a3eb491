// Stand-in for System.Management (WMI), not the real one.
// Only the members this project calls: the methods of Win32_LogicalFileSecuritySetting, the
// SID related to a Win32_Account, and new instances of a class.
// Security descriptors are really read from and written to the store folder of WmiStore.
using System;
using System.Collections;

namespace System.Management
{
	/// <summary>
	/// A WMI instance whose methods can be invoked.
	/// </summary>
	public class ManagementObject : ManagementBaseObject
	{
		#region Construction

		internal ManagementObject(string className) : base(className)
		{
		}

		#endregion

		#region Operations

		/// <summary>
		/// Gives the empty in parameters of a method.
		/// </summary>
		public ManagementBaseObject GetMethodParameters(string methodName)
		{
			CheckMethod(methodName);
			return new ManagementBaseObject("__PARAMETERS");
		}
		/// <summary>
		/// GetSecurityDescriptor reads the file's descriptor from the store,
		/// SetSecurityDescriptor writes the one in the parameters; both return 0.
		/// </summary>
		public ManagementBaseObject InvokeMethod(string methodName, ManagementBaseObject inParameters, InvokeMethodOptions options)
		{
			CheckMethod(methodName);
			string path = (string)this["Path"];
			ManagementBaseObject outParameters = new ManagementBaseObject("__PARAMETERS");
			if (methodName == "GetSecurityDescriptor")
				outParameters["Descriptor"] = WmiStore.ReadDescriptor(path);
			else
				WmiStore.WriteDescriptor(path, (ManagementBaseObject)inParameters["Descriptor"]);
			outParameters["ReturnValue"] = 0u;
			return outParameters;
		}
		/// <summary>
		/// The SID of an account is its only related Win32_SID; other pairs have no related objects.
		/// </summary>
		public ManagementObjectCollection GetRelated(string relatedClass)
		{
			ArrayList related = new ArrayList();
			if (String.Compare(ClassName, "Win32_Account", true) == 0 && String.Compare(relatedClass, "Win32_SID", true) == 0)
				related.Add(WmiStore.CreateSid(this));
			return new ManagementObjectCollection(related);
		}

		#endregion

		#region Implementation

		private void CheckMethod(string methodName)
		{
			if (String.Compare(ClassName, "Win32_LogicalFileSecuritySetting", true) != 0 ||
				(methodName != "GetSecurityDescriptor" && methodName != "SetSecurityDescriptor"))
				throw new ManagementException("Method not found");
		}

		#endregion
	}

	/// <summary>
	/// A WMI class, named by a path such as "Win32_ACE" or "root\cimv2:Win32_ACE".
	/// </summary>
	public class ManagementClass
	{
		#region Fields

		private string m_ClassName;

		#endregion

		#region Construction

		public ManagementClass(string path)
		{
			m_ClassName = path.Substring(path.LastIndexOf(':') + 1);
		}

		#endregion

		#region Operations

		/// <summary>
		/// A new instance with every property null.
		/// </summary>
		public ManagementObject CreateInstance()
		{
			return new ManagementObject(m_ClassName);
		}

		#endregion
	}

	/// <summary>
	/// Options of a method call; none is used.
	/// </summary>
	public class InvokeMethodOptions
	{
	}
}
