/*
 * Switches the library browser to the icons-and-names view. Enabled requires a commander with a
 * library browser, Checked compares the browser's ViewStyle with this style, and Execute sets it.
 */
using Nevron;
using Nevron.UI.WinForm.Controls;

namespace Nevron.Diagram.WinForm.Components
{
	public class NLibraryViewStyleIconsAndNamesCommand : NDiagramCheckButtonCommand
	{
		#region Constructors

		public NLibraryViewStyleIconsAndNamesCommand() : 
			base(10, DiagramCommandId.LibraryViewStyleIconsAndNames, "Icons and Names", "Icons and Names")
		{}

		#endregion

		#region Overrides

		public override bool Enabled
		{
			get
			{
				if(m_Commander == null || m_Commander.m_LibraryBrowser == null)
					return false;
				return true;
			}
		}
		public override bool Checked
		{
			get
			{
				if(m_Commander == null)
					return false;

				NLibraryBrowser libraryBrowser = m_Commander.m_LibraryBrowser;
				if(libraryBrowser == null)
					return false;

				// When there is no commander or no browser, the earlier returns yield false, so
				// the item shows as unchecked and no exception is thrown.
				return libraryBrowser.ViewStyle == LibraryViewStyle.IconsAndNames;
			}
		}
		public override void Execute()
		{
			if(m_Commander == null)
				return;

			NLibraryBrowser libraryBrowser = m_Commander.m_LibraryBrowser;
			if(libraryBrowser == null)
				return;

			libraryBrowser.ViewStyle = LibraryViewStyle.IconsAndNames;
		}

		#endregion
	}
}
