using System.Windows.Forms;
using Nevron;
using Nevron.UI.WinForm.Controls;

namespace Nevron.Diagram.WinForm.Components
{
	/// <summary>
	/// A command that closes the current library group.
	/// </summary>
	public class NCloseLibraryCommand : NDiagramButtonCommand
	{
		#region Constructors

		public NCloseLibraryCommand() : 
			base(10, DiagramCommandId.CloseLibrary, "Close library...", "Close library")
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
				if(m_Commander == null)
					return false;

				NLibraryBrowser libraryBrowser = m_Commander.m_LibraryBrowser;
				if(libraryBrowser == null)
					return false;

				// Enabled only with more than one child control in the browser, so a browser
				// holding just one control cannot be closed from here.
				return libraryBrowser.Controls.Count > 1;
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

			// The group whose context menu was opened takes priority; the expanded group is used
			// only when the command was not started from a group's context menu.
			NLibraryGroup group = libraryBrowser.ContextMenuGroup;
			if(group == null)
				group = libraryBrowser.ExpandedGroup;

			// With neither group set there is nothing to close, so nothing happens.
			if(group == null)
				return;

			libraryBrowser.CloseLibraryGroup(group);
		}

		#endregion
	}
}
