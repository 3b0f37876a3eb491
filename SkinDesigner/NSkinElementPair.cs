using System;

namespace Nevron.UI.WinForm.SkinDesigner
{
	/// <summary>
	/// An element of the skin explorer: its id, the enum of its states and its name.
	/// </summary>
	internal class NSkinElementPair
	{
		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		internal NSkinElementPair(Controls.SkinElementId id, Type stateEnum, string elementName)
		{
			m_Id = id;
			m_StateEnumType = stateEnum;
			m_ElementName = elementName;
		}
		#endregion

		#region Internal Data
		/// <summary>
		/// The type of the state enum used for this element's states, kept alongside its id and
		/// display name.
		/// </summary>
		internal Type m_StateEnumType;
		internal Controls.SkinElementId m_Id;
		internal string m_ElementName;
		#endregion
	}
}
