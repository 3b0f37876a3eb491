namespace Nevron.Diagram.WinForm.Components
{
	#region PropertyBrowserMode 

	/// <summary>
	/// Defines the mode of an NPropertyBrowser object.
	/// </summary>
	public enum PropertyBrowserMode
	{
		/// <summary>
		/// Instructs the NPropertyBrowser class to show the properties of the current selection.
		/// </summary>
		SelectionAnchor,

		/// <summary>
		/// Instructs the NPropertyBrowser class to show the properties of the NDrawingDocument object.
		/// </summary>
		Document,

		/// <summary>
		/// Instructs the NPropertyBrowser class to show the properties of the active NLayer object.
		/// </summary>
		ActiveLayer,

		/// <summary>
		/// Instructs the NPropertyBrowser class to show the properties of the active NDrawingView object.
		/// </summary>
		View
	}

	#endregion
}
