namespace Nevron.UI.WinForm.SkinDesigner
{
	/// <summary>
	/// A group of the skin explorer: its name, its elements and the SkinPart that picks its preview.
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
		internal NSkinElementGroup(string name, NSkinElementPair[] pairs, SkinPart part)
		{
			// The array is stored as passed, not copied, so later changes by the caller show
			// through here.
			m_Pairs = pairs;
			m_Name = name;
			m_Part = part;
		}
		#endregion

        internal SkinPart m_Part;
    }
}
