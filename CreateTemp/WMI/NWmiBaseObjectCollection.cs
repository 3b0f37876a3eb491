/*
 * Base for wrappers around an array of WMI objects, which subclasses assign to the protected
 * field.
 */
using System.Management;

namespace Nevron.CustomActions.WMI
{
	/// <summary>
	/// Summary description for NWmiBaseObjectCollection.
	/// </summary>
	public abstract class NWmiBaseObjectCollection
	{
		protected ManagementBaseObject[]		m_ManagementBaseObjects;

		public NWmiBaseObjectCollection()
		{
		}

		public int Length
		{
			get
			{
				// A null array counts as empty, so Length is 0 before any array is set.
				if(m_ManagementBaseObjects == null)
					return 0;
				else
					return m_ManagementBaseObjects.Length;
			}
		}
		
		public ManagementBaseObject[] ManagementBaseObjects
		{
			get
			{
				return m_ManagementBaseObjects;
			}
		}	
	}
}
