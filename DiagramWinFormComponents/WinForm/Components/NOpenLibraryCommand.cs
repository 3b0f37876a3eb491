using System.Windows.Forms;
using Nevron;
using Nevron.UI.WinForm.Controls;

namespace Nevron.Diagram.WinForm.Components
{
	/// <summary>
	/// A command that opens a library when executed.
	/// </summary>
	public class NOpenLibraryCommand : NDiagramButtonCommand
	{
		#region Constructors

		public NOpenLibraryCommand() : 
			base(10, DiagramCommandId.OpenLibrary, "Open library...", "Open library")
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
				// Needs only a library browser; unlike Close and Save, it does not need any group
				// to be present already.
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

			// The browser does the file choice and loading itself; this command only starts it.
			libraryBrowser.OpenLibraryGroup();
		}

		#endregion
	}
}
