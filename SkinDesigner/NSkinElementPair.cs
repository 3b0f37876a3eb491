using System;

namespace Nevron.UI.WinForm.SkinDesigner
{
	/// <summary>
	/// This class represents a NSkinElementPair.
	/// </summary>
	internal class NSkinElementPair
	{
		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		internal NSkinElementPair(Controls.SkinElementId id, Type stateEnum, string elName)
		{
			m_Id = id;
			m_StateEnumType = stateEnum;
			m_ElementName = elName;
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
