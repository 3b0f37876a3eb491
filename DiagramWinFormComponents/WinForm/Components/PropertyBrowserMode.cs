namespace Nevron.Diagram.WinForm.Components
{
	#region PropertyBrowserMode 

	/// <summary>
	/// Defines the mode of an ND_PropertyBrowser object.
	/// </summary>
	public enum PropertyBrowserMode
	{
		/// <summary>
		/// Instructs the ND_PropertyBrowser class to show the properties of the current selection.
		/// </summary>
		SelectionAnchor,

		/// <summary>
		/// Instructs the ND_PropertyBrowser class to show the properties of the ND_Document object.
		/// </summary>
		Document,

		/// <summary>
		/// Instructs the ND_PropertyBrowser class to show the properties of the active ND_Layer object.
		/// </summary>
		ActiveLayer,

		/// <summary>
		/// Instructs the ND_PropertyBrowser class to show the properties of the active ND_View object.
		/// </summary>
		View
	}

	#endregion
}
