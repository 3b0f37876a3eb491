using System.Windows.Forms;
using Nevron;
using Nevron.UI.WinForm.Controls;

namespace Nevron.Diagram.WinForm.Components
{
	/// <summary>
	/// A command that creates a new empty library when executed.
	/// </summary>
	public class NNewLibraryCommand : NDiagramButtonCommand
	{
		#region Constructors

		public NNewLibraryCommand() : 
			base(10, DiagramCommandId.NewLibrary, "New library", "New library")
		{}

		#endregion

		#region Overrides

		/// <summary>
		/// Gets whether the command is enabled
		/// </summary>
		public override bool Enabled
		{
			get
			{
				if(m_Commander == null || m_Commander.m_LibraryBrowser == null)
					return false;

				return true;
			}
		}
		/// <summary>
		/// Executes the command
		/// </summary>
		public override void Execute()
		{
			if(m_Commander == null)
				return;

			NLibraryBrowser libraryBrowser = m_Commander.m_LibraryBrowser;
			if(libraryBrowser == null)
				return;

			// Every new library gets the same fixed name, so running this twice gives two groups
			// with the same name.
			NLibraryGroup group = libraryBrowser.NewEmptyLibraryGroup("New library");
			// The new group is activated so it becomes the current one in the browser at once.
			group.Active = true;
		}

		#endregion
	}
}
