/*
 * Enumerations that name layout options: tree alignment, expand direction, resize policies,
 * scheme, subtree or whole tree as target, and the item layout's constrain, expand and size modes.
 * None sets explicit values, so each member's number is its position counted from zero, and
 * reordering members changes the numbers stored or compared elsewhere.
 */
namespace Nevron.Diagram.Layout
{
	#region Nevron Diagram Enumerators
	#region TreeLayoutAlign
	public enum TreeLayoutAlign
	{
		Near,
		Center,
		Far
	}
	#endregion

	#region TreeLayoutExpand
	public enum TreeLayoutExpand
	{
		TopToBottom,
		BottomToTop,
		LeftToRight,
		RightToLeft
	}
	#endregion 

	#region TreeLayoutExpandResize
	public enum TreeLayoutExpandResize
	{
		DoNotResize,
		EqualToMaxSizeInLevel,
		EqualToMaxSizeInTree
	}
	#endregion 

	#region TreeLayoutScheme
	public enum TreeLayoutScheme
	{
		Normal,
		NormalCompressed,
		Containment,
		Explorer
	}
	#endregion 

	#region TreeLayoutSpanResize
	/// <summary>
	/// Shares its first three names with TreeLayoutExpandResize but is a separate type; it adds
	/// EqualToChildrenSize as value 3.
	/// </summary>
	public enum TreeLayoutSpanResize
	{
		DoNotResize,
		EqualToMaxSizeInLevel,
		EqualToMaxSizeInTree,
		EqualToChildrenSize
	}
	#endregion 

	#region TreeLayoutTarget
	public enum TreeLayoutTarget
	{
		SubTree,
		EntireTree
	}
	#endregion


    #region ItemLayoutConstrainMode
    public enum ItemLayoutConstrainMode
    {
        Expand,
        Dimension,
    }
    #endregion 

    #region ItemLayoutExpandMode
    public enum ItemLayoutExpandMode
    {
        Horizontal,
        Vertical,
    }
    #endregion

    #region ItemLayoutSizeMode
    public enum ItemLayoutSizeMode
    {
        MinimalTable,
        EqualToMaxItem,
        Minimal
    }
    #endregion 
	#endregion
}
