// Stand-in for System.DirectoryServices (the IIS metabase through ADSI), not the real one.
// Only the members this project calls: the properties of an entry by name, and a property's
// values by index, as one Value, through Add, Contains and enumeration.
// A property not set on an existing node reads the value of the nearest node above it.
using System;
using System.Collections;

namespace System.DirectoryServices
{
	/// <summary>
	/// The properties of an entry, read from the store on first use.
	/// </summary>
	public class PropertyCollection
	{
		#region Fields

		private DirectoryEntry m_Entry;
		private Hashtable m_Values = new Hashtable(StringComparer.OrdinalIgnoreCase);

		#endregion

		#region Construction

		internal PropertyCollection(DirectoryEntry entry)
		{
			m_Entry = entry;
		}

		#endregion

		#region Properties

		public PropertyValueCollection this[string propertyName]
		{
			get
			{
				PropertyValueCollection values = (PropertyValueCollection)m_Values[propertyName];
				if (values == null)
				{
					string folder = m_Entry.Folder;
					values = new PropertyValueCollection(folder == null ? new ArrayList() : MetabaseStore.ReadValues(folder, propertyName));
					m_Values[propertyName] = values;
				}
				return values;
			}
		}

		#endregion

		#region Implementation

		/// <summary>
		/// Sets the changed properties on the node; one left with no value is removed from it.
		/// </summary>
		internal void WriteChanges(string folder)
		{
			Hashtable properties = MetabaseStore.ReadProperties(folder);
			bool changed = false;
			foreach (DictionaryEntry entry in m_Values)
			{
				PropertyValueCollection values = (PropertyValueCollection)entry.Value;
				if (!values.Changed)
					continue;
				if (values.Values.Count == 0)
					properties.Remove(entry.Key);
				else
					properties[entry.Key] = values.Values;
				changed = true;
			}
			if (changed)
				MetabaseStore.WriteProperties(folder, properties);
		}

		#endregion
	}

	/// <summary>
	/// The values of one property.
	/// </summary>
	public class PropertyValueCollection : IEnumerable
	{
		#region Fields

		private ArrayList m_Values;
		private bool m_Changed;

		#endregion

		#region Construction

		internal PropertyValueCollection(ArrayList values)
		{
			m_Values = values;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Setting an index the property has no value at fails.
		/// </summary>
		public object this[int index]
		{
			get
			{
				return m_Values[index];
			}
			set
			{
				m_Values[index] = value;
				m_Changed = true;
			}
		}
		/// <summary>
		/// Null for no value, the value for one, an array for several; setting an array sets
		/// each of its items, setting null clears the property.
		/// </summary>
		public object Value
		{
			get
			{
				if (m_Values.Count == 0)
					return null;
				if (m_Values.Count == 1)
					return m_Values[0];
				return m_Values.ToArray();
			}
			set
			{
				m_Values.Clear();
				if (value is object[])
					m_Values.AddRange((object[])value);
				else if (value != null)
					m_Values.Add(value);
				m_Changed = true;
			}
		}
		internal ArrayList Values
		{
			get
			{
				return m_Values;
			}
		}
		internal bool Changed
		{
			get
			{
				return m_Changed;
			}
		}

		#endregion

		#region Operations

		public int Add(object value)
		{
			m_Changed = true;
			return m_Values.Add(value);
		}
		public bool Contains(object value)
		{
			return m_Values.Contains(value);
		}
		public IEnumerator GetEnumerator()
		{
			return m_Values.GetEnumerator();
		}

		#endregion
	}
}
