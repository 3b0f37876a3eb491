namespace Nevron.UI.WinForm.SkinDesigner
{
	/// <summary>
	/// This class represents a NSkinElementGroup.
	/// </summary>
    internal class NSkinElementGroup
    {
		#region Internal Data
		internal NSkinElementPair[] m_Pairs;
		internal string m_Name;
		#endregion

		#region Internal Implementation
		/// <summary>
		/// Constructor
		/// </summary>
		internal NSkinElementGroup(string name, NSkinElementPair[] pairs, SkinPart group)
		{
			// The array is stored as passed, not copied, so later changes by the caller show
			// through here.
			m_Pairs = pairs;
			m_Name = name;
			GroupInfo = group;
		}
		#endregion

        internal SkinPart GroupInfo;
    }
}
