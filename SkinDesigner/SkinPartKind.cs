namespace Nevron.UI.WinForm.SkinDesigner
{
	/// <summary>
	/// Represents the kind of a node.
	/// </summary>
	public enum SkinPartKind
	{
		/// <summary>
		/// Group, element and state nodes form the tree's three levels.
		/// </summary>
		Group,
		Element,
		State
	}
}
