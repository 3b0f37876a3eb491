using System.Windows.Forms;

namespace Nevron.Diagram.WinForm.Components
{
	#region 	INDiagramButtonCommand interface

	/// <summary>
	/// Defines the interface for a button-like command.
	/// </summary>
	public interface INDiagramButtonCommand
	{
		// performs the command logic
	    void Execute();
	};

	#endregion

	#region 	INDiagramCheckButtonCommand interface

	/// <summary>
	/// Defines the interface for a check button-like command.
	/// </summary>
	public interface INDiagramCheckButtonCommand : INDiagramButtonCommand
	{
		/// <summary>
		/// Gets whether the check button is checked.
		/// </summary>
		bool Checked
		{
			// The interface only reads this value. Toggling the checked state is left to Execute,
			// which is inherited from INDiagramButtonCommand.
			get;
		}
	};

	#endregion

	#region INDiagramMenuCommand interface

	/// <summary>
	/// Defines the interface of a menu command.
	/// </summary>
	public interface INDiagramMenuCommand
	{
		/// <summary>
		/// Gets/sets the menu items of the menu command.
		/// </summary>
		int[]    Items
        {
			// The items are integer command ids, most of them DiagramCommand values, whose images
			// NDWFCR.GetCommandImageInfo resolves.
			get;
			// The setter takes the array as given. The interface sets no rule for a null or empty
			// array, or for duplicate IDs.
			set;
		}
	};
	#endregion

	#region INDiagramOptionMenuCommand interface

	/// <summary>
	/// Defines the interface of an option menu (applet menu with two buttons - one 
	/// above the other) command.
	/// </summary>
	public interface INDiagramOptionMenuCommand : INDiagramMenuCommand
	{	
		/// <summary>
		/// Returns a reference to the image list and index to the icon list of the 
		/// command, whose options we are obtaining.
		/// </summary>
		/// <param name="imageList">output param out which the image list will be
		/// returned.</param>
		/// <param name="imageIndex">output param through which the image index will be returned</param>
		/// <returns>returns whether image info can be retrieved for the selected item</returns>
		bool GetSelectedItemImageInfo(out ImageList imageList, out int imageIndex);	
	};

	#endregion

	#region INDiagramComboCommand interface

	/// <summary>
	/// Defines the interface of a combo command.
	/// </summary>
	public interface INDiagramComboCommand
	{
		/// <summary>
		/// Gets/sets the options of the command
		/// </summary>
		string[] Options
		{
			// The interface leaves it to each implementation whether Execute(string) accepts only
			// text from this list or any edit text.
			get;
			// The interface sets no rule for a null or empty array.
			set;
		}

		/// <summary>
		/// Gets the edit text in the combo box
		/// </summary>
		/// <returns>current edit text</returns>
		string GetEditText();

		/// <summary>
		/// Performs the command execution logic for the specified text.
		/// </summary>
		/// <param name="text">specified command execution text</param>
		void Execute(string text);
	};

	#endregion

	#region SimpleMethod Delegate
	/// <summary>
	/// Defines a method with no parameters and without a return value.
	/// </summary>
	public delegate void SimpleMethod();
	#endregion

}
