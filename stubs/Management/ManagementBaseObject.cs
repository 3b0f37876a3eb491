// Stand-in for System.Management (WMI), not the real one.
// Only the members this project calls: property bags of the WMI classes it uses.
// An object holds the properties its class has; asking for any other one fails as WMI does.
using System;
using System.Collections;

namespace System.Management
{
	/// <summary>
	/// A WMI object: the property bag of one instance of a class.
	/// </summary>
	public class ManagementBaseObject
	{
		#region Fields

		private static Hashtable s_Classes = CreateClasses();
		private string m_ClassName;
		private PropertyDataCollection m_Properties;

		#endregion

		#region Construction

		/// <summary>
		/// Creates an object of the class with every property null; an unknown class fails.
		/// </summary>
		internal ManagementBaseObject(string className)
		{
			string[] names = (string[])s_Classes[className];
			if (names == null)
				throw new ManagementException("Not found");
			m_ClassName = className;
			m_Properties = new PropertyDataCollection(names);
		}

		#endregion

		#region Properties

		public PropertyDataCollection Properties
		{
			get
			{
				return m_Properties;
			}
		}
		public object this[string propertyName]
		{
			get
			{
				return m_Properties[propertyName].Value;
			}
			set
			{
				m_Properties[propertyName].Value = value;
			}
		}
		internal string ClassName
		{
			get
			{
				return m_ClassName;
			}
		}

		#endregion

		#region Implementation

		/// <summary>
		/// The classes this project uses and their properties; __PARAMETERS holds the in and out
		/// parameters of the security descriptor methods.
		/// </summary>
		private static Hashtable CreateClasses()
		{
			Hashtable classes = new Hashtable(StringComparer.OrdinalIgnoreCase);
			classes["Win32_Account"] = new string[] { "Name", "Domain", "SID" };
			classes["Win32_SID"] = new string[] { "AccountName", "BinaryRepresentation", "ReferencedDomainName", "SID" };
			classes["Win32_LogicalFileSecuritySetting"] = new string[] { "Path" };
			classes["Win32_SecurityDescriptor"] = new string[] { "DACL", "SACL" };
			classes["Win32_ACE"] = new string[] { "AccessMask", "AceFlags", "AceType", "Trustee" };
			classes["Win32_Trustee"] = new string[] { "Domain", "Name", "SID", "SIDString" };
			classes["__PARAMETERS"] = new string[] { "Descriptor", "ReturnValue" };
			return classes;
		}

		#endregion
	}

	/// <summary>
	/// The properties of a WMI object, by name.
	/// </summary>
	public class PropertyDataCollection
	{
		#region Fields

		private Hashtable m_Properties = new Hashtable(StringComparer.OrdinalIgnoreCase);

		#endregion

		#region Construction

		internal PropertyDataCollection(string[] names)
		{
			foreach (string name in names)
				m_Properties[name] = new PropertyData();
		}

		#endregion

		#region Properties

		/// <summary>
		/// Fails for a name the object's class does not have.
		/// </summary>
		public PropertyData this[string propertyName]
		{
			get
			{
				PropertyData data = (PropertyData)m_Properties[propertyName];
				if (data == null)
					throw new ManagementException("Not found");
				return data;
			}
		}

		#endregion
	}

	/// <summary>
	/// One property of a WMI object.
	/// </summary>
	public class PropertyData
	{
		#region Fields

		private object m_Value;

		#endregion

		#region Properties

		public object Value
		{
			get
			{
				return m_Value;
			}
			set
			{
				m_Value = value;
			}
		}

		#endregion
	}

	/// <summary>
	/// The error WMI gives for an unknown class, property, method or query.
	/// </summary>
	public class ManagementException : SystemException
	{
		internal ManagementException(string message) : base(message)
		{
		}
	}
}
